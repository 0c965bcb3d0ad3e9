/*
 * Pattern matchers for a module-like structure built from s-expressions. Each class registers
 * itself in an environment under a type symbol and answers whether an expression fits that type: a
 * binding frame means success and the empty stream means failure. ListPatternConstructor accepts a
 * module name followed by imports that must all be equal. SegmentPatternConstructor splits a list
 * into a run of module headers and then a run of declarations, binding each run as a segment, and
 * installs CallClosure as its ResTo method; CallClosure looks up those two segment names and
 * passes them to the ModuleArrow function. When a sub-match yields several frames, matching
 * resumes once per frame through call, which receives a numeric label and a saved state array.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{	[System.Serializable]
	public class ListPatternConstructor: TypeConstructor {
		/// <summary>
		/// Binds functor to a new constructor. The constructor also binds itself under
		/// RModuleHeader, so one call defines two names.
		/// </summary>
		public static Flowable RegisterListPattern(SymbolAtom functor, Environment env, Globals globals){
			return env.defineVariable(functor,new ListPatternConstructor(env,globals));
		}
		
		/// <summary>
		/// The ResTo method is defined only while env is not yet initialized.
		/// </summary>
		public  override  void execbody(Environment env, Globals globals){
			if ( ! env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ResTo,new ConsPairClosure(0,env,globals));
			}
		}
		
		/// <summary>
		/// Succeeds only for a non-empty list whose first element has type RModuleName. That
		/// element is bound to ModuleNameText and MatchSequence checks the rest. For example, (name
		/// a a) matches, while (), (a) or (name x) with x not an import give the empty stream.
		/// </summary>
		public  override  Flowable match(Compound exp, Environment env, Globals globals){
			Frame frame = PairFrame.nil;
			if ( ! ((Object)exp == (Object)Compound.nil))
			{
				if (AMHelper.isType(ParserSymbols.RModuleName,exp.car,env,globals))
				{
					frame = frame.addBinding(new Binding(ParserSymbols.ModuleNameText,(Flowable)exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSequence(exp,exp,frame,env,globals);
		}
		
		/// <summary>
		/// Walks the list one element at a time, passing the frame from each MatchElement into the
		/// next test. If a step returns several frames, the rest of the walk goes to flatmap, which
		/// re-enters here through call label 0 once per frame. A failing element goes to
		/// FinishMatch, which rejects it because the list is not exhausted.
		/// </summary>
		public  Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Flowable newenv = null;
			Frame xs1_38 = cframe;
			while ((Object)exp != (Object)Compound.nil)
			{
				if ( ! ((Object)(newenv = MatchElement(exp.car,xs1_38,env,globals)) == (Object)KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if ( ! (newenv.isSingletonStream()))
					{
						// The state array must keep the order exp, iseg, env, globals, because
						// call unpacks it by index.
						return newenv.flatmap(new GenericInternalFunction(this,0,new Object[]{exp,iseg,env,globals}));
					}
					else
					{
						xs1_38 = (Frame)newenv.getHead();
					}
				}
				else
				{
					return FinishMatch(exp,cframe,env,globals);
				}
			}
			// Reached only when exp is nil, so the frame built up so far is the result.
			return FinishMatch(exp,xs1_38,env,globals);
		}
		
		/// <summary>
		/// Accepts only elements of type RModuleImport. The first import is bound to Import, and
		/// each later one must be equalp to that bound value. For example, (name a a) matches, but
		/// (name a b) fails at b.
		/// </summary>
		public  Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals){
			if (AMHelper.isType(ParserSymbols.RModuleImport,exp,env,globals))
			{
				if ( ! ((Object)cframe.getValue(ParserSymbols.Import) == (Object)null))
				{
					if ( ! (cframe.getBinding(ParserSymbols.Import).firstValue().equalp(exp)))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.Import,(Flowable)exp));
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals){
			if ( ! ((Object)exp == (Object)Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Continuation entry for flatmap: label 0 resumes MatchSequence, using arg as the frame
		/// produced by the previous step. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
			case 0:
				{
					result =  MatchSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Registers itself under RModuleHeader, the type that SegmentPatternConstructor's header
		/// test asks for.
		/// </summary>
		public ListPatternConstructor(Environment e, Globals g): base(ParserSymbols.ModuleHeader) { env = e; globals = g; type = ParserSymbols.RModuleHeader; e.defineVariable(ParserSymbols.RModuleHeader, this); }
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{	[System.Serializable]
	public class CallClosure: ClosureAtom {
		/// <summary>
		/// Selects the body that apply runs; only id 0 has a case.
		/// </summary>
		public int closureid = 0;
		public CallClosure(int cid,Environment env,Globals globals):base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Id 0 runs only when args is nil: it expands in env extended by an empty frame and
		/// returns that. With arguments, newenv becomes the empty stream and the fallback decides
		/// the result. If exp is CallXOperator the result is the empty stream, any other symbol is
		/// returned as it is, and anything else throws OutOfTheLanguageException.
		/// </summary>
		public  override  Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable result = null, newenv = null;
			switch(closureid) {
			case 0: {
				if ((Object)args == (Object)Compound.nil)
				{
					newenv = PairFrame.nil;
					result = ExpandWithEnvironment(env.adjoin((Frame)newenv.getHead()),globals);
				}
				else
				{
					newenv = KStream.theEmptyStream;
				}
			}
			break;
			}//FINAL SWITCH
			
			if ( ! ((Object)newenv == (Object)KStream.theEmptyStream))
			{
				return result;
			}
			else
			{
				if ((Object)exp == (Object)ParserSymbols.CallXOperator)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						return exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
		}

		/// <summary>
		/// Builds the two-element list (ModuleHeaderText, ModuleDeclarations) from variable
		/// lookups, using the names SegmentPatternConstructor binds. It then applies the
		/// ModuleArrow value to that list with a null expression.
		/// </summary>
		public  Flowable ExpandWithEnvironment(Environment env, Globals globals){
			return env.lookupVariable(ParserSymbols.ModuleArrow).apply(env.lookupVariable(ParserSymbols.ModuleHeaderText).crossCons(env.lookupVariable(ParserSymbols.ModuleDeclarations).crossCons(Compound.nil)),(Flowable)null,globals);
		}
		
		/// <summary>
		/// The copy keeps the id but takes the new environment. Globals is passed as null, which
		/// the constructor does not store anyway.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new CallClosure(closureid,env,null);
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{	[System.Serializable]
	public class SegmentPatternConstructor: TypeConstructor {
		/// <summary>
		/// Binds functor to a new constructor, which also binds itself under RFileDefinition.
		/// </summary>
		public static Flowable RegisterSegmentPattern(SymbolAtom functor, Environment env, Globals globals){
			return env.defineVariable(functor,new SegmentPatternConstructor(env,globals));
		}
		
		public  override  void execbody(Environment env, Globals globals){
			if ( ! env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ResTo,new CallClosure(0,env,globals));
			}
		}
		
		/// <summary>
		/// Matches the whole list, with the list serving both as cursor and as segment start. For
		/// example, with h1 and h2 headers and d1 a declaration, (h1 h2 d1) binds ModuleHeaderText
		/// to h1 h2 and ModuleDeclarations to d1. (d1 h1) fails because h1 is left over after the
		/// declaration run.
		/// </summary>
		public  override  Flowable match(Compound exp, Environment env, Globals globals){
			Frame frame = PairFrame.nil;
			return MatchSegmentSequence(exp,exp,frame,env,globals);
		}

		/// <summary>
		/// Label 1 resumes the header run and label 0 resumes the declaration run; in both, arg is
		/// the frame from the previous step.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
			case 1:
				{
					result =  MatchSegmentSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				}
				break;
			case 0:
				{
					result =  MatchSegmentRest((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				}
				break;
			}
			return result;
		}

		public SegmentPatternConstructor(Environment e, Globals g): base(ParserSymbols.ModuleKeyword) { env = e; globals = g; type = ParserSymbols.RFileDefinition; e.defineVariable(ParserSymbols.RFileDefinition, this); }
		
		/// <summary>
		/// The ModuleHeaderText binding is added before the loop and holds this same SegmentAtom,
		/// so each later setEnd widens the bound segment. The run is greedy: the first non-header
		/// element starts the declaration run, using the frame that carries the binding. On resume
		/// through call, the new atom still starts at iseg, the first header.
		/// </summary>
		public  Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Flowable newenv = null;
			Frame xs1_39 = cframe;
			SegmentAtom split = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.ModuleHeaderText,split));
			while ((Object)exp != (Object)Compound.nil)
			{
				if ( ! ((Object)(newenv = MatchSegmentHead(exp.car,xs1_39,env,globals)) == (Object)KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if ( ! (newenv.isSingletonStream()))
					{
						return newenv.flatmap(new GenericInternalFunction(this,1,new Object[]{exp,iseg,env,globals}));
					}
					else
					{
						xs1_39 = (Frame)newenv.getHead();
					}
				}
				else
				{
					return MatchSegmentTail(exp,cframe,env,globals);
				}
				// Moves the segment end past the element just consumed; for (h1 h2 d1) the end
				// moves from (h1 h2 d1) to (h2 d1).
				split.setEnd(exp);
			}
			return MatchSegmentTail(exp,cframe,env,globals);
		}
		
		public  Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ( ! (AMHelper.isType(ParserSymbols.RModuleHeader,exp,env,globals)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// The declaration run starts where the header run stopped, so its segment start and its
		/// cursor are the same list.
		/// </summary>
		public  Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchSegmentRest(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Same scheme as MatchSegmentSequence, but it binds ModuleDeclarations and only accepts
		/// declarations. Any element left that is not a declaration makes FinishSegmentMatch reject
		/// the match.
		/// </summary>
		public  Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Flowable newenv = null;
			Frame xs1_39 = cframe;
			SegmentAtom split = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.ModuleDeclarations,split));
			while ((Object)exp != (Object)Compound.nil)
			{
				if ( ! ((Object)(newenv = MatchSegmentItem(exp.car,xs1_39,env,globals)) == (Object)KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if ( ! (newenv.isSingletonStream()))
					{
						return newenv.flatmap(new GenericInternalFunction(this,0,new Object[]{exp,iseg,env,globals}));
					}
					else
					{
						xs1_39 = (Frame)newenv.getHead();
					}
				}
				else
				{
					return FinishSegmentMatch(exp,cframe,env,globals);
				}
				split.setEnd(exp);
			}
			return FinishSegmentMatch(exp,cframe,env,globals);
		}
		
		public  Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ( ! (AMHelper.isType(ParserSymbols.RModuleDeclaration,exp,env,globals)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Only a fully consumed list succeeds; the frame returned then carries both segment
		/// bindings.
		/// </summary>
		public  Flowable FinishSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals){
			if ( ! ((Object)exp == (Object)Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{	[System.Serializable]
	public class SymbolMatchProperty: Property {
		/// <summary>
		/// Registers itself under RModuleDeclaration, so a declaration check in effect becomes a
		/// check for RDirective.
		/// </summary>
		public SymbolMatchProperty(Environment e, Globals g) { env = e; globals = g; type = ParserSymbols.RModuleDeclaration; 
			 env.defineVariable(ParserSymbols.RModuleDeclaration, this); }

		/// <summary>
		/// Matches with an empty frame, adding no bindings, when exp has type RDirective.
		/// </summary>
		public  override  Flowable smatch(Sexp exp, Environment env, Globals globals){
			Flowable result = null;
			Frame frame = PairFrame.nil;
			if ( ! (AMHelper.isType(ParserSymbols.RDirective,exp,env,globals)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				result = frame;
				return result;
			}
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{	[System.Serializable]
	public class AtomMatchProperty: Property {
		/// <summary>
		/// Registers itself under RStatement; like the declaration property, it accepts exactly
		/// what RDirective accepts.
		/// </summary>
		public AtomMatchProperty(Environment e, Globals g) { env = e; globals = g; type = ParserSymbols.RStatement; 
			 env.defineVariable(ParserSymbols.RStatement, this); }

		public  override  Flowable smatch(Sexp exp, Environment env, Globals globals){
			Flowable result = null;
			Frame frame = PairFrame.nil;
			if ( ! (AMHelper.isType(ParserSymbols.RDirective,exp,env,globals)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				result = frame;
				return result;
			}
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{	[System.Serializable]
	public class NumberMatchProperty: Property {
		/// <summary>
		/// Registers itself under RType, so a type check becomes a check for RConstructorType.
		/// </summary>
		public NumberMatchProperty(Environment e, Globals g) { env = e; globals = g; type = ParserSymbols.RType; 
			 env.defineVariable(ParserSymbols.RType, this); }

		/// <summary>
		/// Returns an empty frame on success, so a match adds no bindings.
		/// </summary>
		public  override  Flowable smatch(Sexp exp, Environment env, Globals globals){
			Flowable result = null;
			Frame frame = PairFrame.nil;
			if ( ! (AMHelper.isType(ParserSymbols.RConstructorType,exp,env,globals)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				result = frame;
				return result;
			}
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{	[System.Serializable]
	public class ListMatchProperty: Property {
		/// <summary>
		/// Registers itself under RExpression, so an expression check becomes a check for
		/// RCaseRange.
		/// </summary>
		public ListMatchProperty(Environment e, Globals g) { env = e; globals = g; type = ParserSymbols.RExpression; 
			 env.defineVariable(ParserSymbols.RExpression, this); }

		/// <summary>
		/// Returns an empty frame when exp has type RCaseRange, and the empty stream otherwise.
		/// </summary>
		public  override  Flowable smatch(Sexp exp, Environment env, Globals globals){
			Flowable result = null;
			Frame frame = PairFrame.nil;
			if ( ! (AMHelper.isType(ParserSymbols.RCaseRange,exp,env,globals)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				result = frame;
				return result;
			}
		}
	}
}
