/*
 * Pattern matching and condition helpers for a closure that tests VB upgrade expression trees. The
 * Or* methods form one step of a short-circuit "or": a non-FALSE value is passed through, and a
 * FALSE value triggers an equality test of the variable behind OldTypeCompleteNameSymbol against
 * one type-name atom. Each Match* method takes an expression and a frame and returns a stream of
 * frames, with KStream.theEmptyStream meaning no match and a bare frame serving as a single
 * result. A WfcObject is matched as leading attribute lists bound to Attributes, then an ActiveX
 * flag, then a constructor whose one argument must be ToolStripMenuItemTypeName. Numbered
 * GenericInternalFunction and GenericPromise objects hand the rest of the work to other entries of
 * this closure.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.Closures26
{
	public partial class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
				/// <summary>
				/// Takes the value of the previous "or" term. Only a FALSE value leads to the next
				/// test, which checks the old type's complete name against
				/// ComctlIButtonMenuTypeName.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  OrOldTypeIsComctlIButtonMenu(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The short-circuit choice needs a concrete value, so a result that is still symbolic
			// is rejected rather than guessed.
			if(arg.symbolicP())
				
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			
			// Builds the argument list (oldTypeName typeNameAtom) with crossCons onto nil and
			// applies the equality predicate looked up in env. The resulting stream is flatmapped
			// into entry 103, which receives env and globals. Any value other than FALSE is
			// returned unchanged, which short-circuits the remaining tests.
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				
				return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(VbUpgradeNameAtoms.ComctlIButtonMenuTypeName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,103,new object[] { env,globals}));
			
			else
				
				return arg;
			
		}
		
		/// <summary>
		/// Same short-circuit step as OrOldTypeIsComctlIButtonMenu, but it compares against
		/// MsComctlToolStripDropDownButtonTypeName and continues through entry 102.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  OrOldTypeIsMsComctlToolStripDropDownButton(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
				
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				
				return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(VbUpgradeNameAtoms.MsComctlToolStripDropDownButtonTypeName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,102,new object[] { env,globals}));
			
			else
				
				return arg;
			
		}
		
		/// <summary>
		/// Same short-circuit step again, comparing against ComctlToolStripDropDownButtonTypeName
		/// and continuing through entry 101.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  OrOldTypeIsComctlToolStripDropDownButton(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
				
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				
				return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(VbUpgradeNameAtoms.ComctlToolStripDropDownButtonTypeName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,101,new object[] { env,globals}));
			
			else
				
				return arg;
			
		}
		
		/// <summary>
		/// Last "or" step with nothing left to try. FALSE stays FALSE, any other value is passed
		/// through, and symbolic input is still rejected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  OrFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
				
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			
			else
				
				return arg;
			
		}
		
		/// <summary>
		/// Succeeds only if exp is a WfcObject form, as judged by WfeHelper. The form's arguments
		/// (its cdr) are then matched by MatchWfcObjectArguments3. For any other shape it returns
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchWfcObject32(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.WfcObjectSymbol)) != null)
				
				return MatchWfcObjectArguments3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			
			else
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchWfcObjectArguments3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAttributesSegment3(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds Attributes to a segment starting at exp, then consumes leading elements that match
		/// as attribute lists. The first element that does not match, together with everything
		/// after it, goes to MatchActiveXFlagAndConstructor3. Example: for (A1 A2 flag ctor),
		/// Attributes covers A1 A2, flag becomes the ActiveX flag, and ctor is matched as the
		/// constructor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchAttributesSegment3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oldF = cframe;
			
			// iseg and exp begin equal, so the segment starts out empty. It grows only through
			// setEnd below.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.AttributesSymbol,seg));

			
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				
			{
				// Each element is matched against oldF, which lacks the Attributes binding. A
				// single result replaces oldF, so later elements see bindings made by earlier
				// ones. If the first attribute list binds X to (a b), a second list must also
				// carry (a b). A list carrying (c) instead stops the loop and becomes the ActiveX
				// flag candidate. The calls to MatchActiveXFlagAndConstructor3 receive cframe, the
				// frame built before the loop, not this updated oldF.
				if((result = MatchAttributeElement3(exp.car,oldF,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					
					// A single frame lets the loop continue. Several frames hand each one to entry
					// 100, together with exp (already advanced past the matched element) and iseg.
					// That path returns before setEnd is called for the element.
					if(result.isSingletonStream())
						
						oldF = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
					
					else
						
						return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,100,new object[] { exp,iseg,env,globals}));
					
					
				}
				else
					
					return MatchActiveXFlagAndConstructor3(exp,cframe,env,globals);
				
				
				// seg is the object bound to Attributes in cframe. Moving its end here therefore
				// widens the bound segment to include the element just matched.
				seg.setEnd(exp);
				
			}
			// Reached when every element was an attribute list. exp is then nil, and
			// MatchActiveXFlagAndConstructor3 returns the empty stream for nil, so an object made
			// only of attribute lists never matches.
			return MatchActiveXFlagAndConstructor3(exp,cframe,env,globals);
			
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchAttributeElement3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAttributeList22(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Needs at least two elements. The first, whatever its shape, is bound as the ActiveX
		/// flag. The second must match MatchConstructor2, and the elements after it are passed to
		/// entry 99 for each resulting frame. A list of zero or one element gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchActiveXFlagAndConstructor3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ActiveXFlagSymbol,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = exp.cdr;
				
			}
			else
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				
				return MatchConstructor2(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,99,new object[] { exp.cdr,env,globals}));
			
			else
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Binds Name to the first element and Rest to every element after it. For (n x y), Name is
		/// n and Rest is (x y). An empty list does not match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchNameAndRest3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = exp.cdr;
				
			}
			else
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return BindRestSegment5(exp,exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindRestSegment5(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Rest segment runs from exp to nil, so it takes the whole remaining list without
			// trying any shorter split. The extended frame is itself the single result.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Matches a Constructor form, as judged by WfeHelper. Its arguments are then checked by
		/// MatchToolStripMenuItemConstructorArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchConstructor2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.ConstructorSymbol)) != null)
				
				return MatchToolStripMenuItemConstructorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			
			else
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchToolStripMenuItemConstructorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The negated test accepts exactly one argument that is equalp to
			// ToolStripMenuItemTypeName. Examples: an empty list, two arguments, or a different
			// atom all give the empty stream. On success the frame is returned without any new
			// binding.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.ToolStripMenuItemTypeName)))
				
				return cframe;
			
			else
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Matches an AttributeList form, as judged by WfeHelper, and passes its arguments on for
		/// the X segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchAttributeList22(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.AttributeListSymbol)) != null)
				
				return MatchAttributeListArguments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			
			else
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchAttributeListArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first attribute list seen binds X. Any later one, matched against a frame that
			// already holds X, must repeat the same elements.
			if(cframe.getValue(WellKnownSymbols.XSymbol) != null)
				
				return MatchBoundXSegment2(exp,cframe,env,globals);
			
			else
				
				return BindXSegment2(exp,exp,cframe,env,globals);
			
		}
		
		/// <summary>
		/// Binds X to a segment that starts empty at exp and grows one element per pass.
		/// MatchEndAfterX2 succeeds only on nil, and the loop runs only while exp is not nil. For
		/// three arguments the end moves three times, and the final call on nil returns cframe with
		/// X covering all three.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindXSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oldF = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol,seg));

			
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				
			{
				// A successful end check is interleaved with entry 98. That entry is given the
				// current position, iseg and oldF, the frame from before X was bound.
				if((result = MatchEndAfterX2(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,98,new object[] { exp,iseg,oldF,env,globals}));
				
				exp = exp.cdr;
				
				seg.setEnd(exp);
				
			}
			
			return MatchEndAfterX2(exp,cframe,env,globals);
			
			
		}
		
		/// <summary>
		/// Checks the arguments against the segment already bound to X, element by element with
		/// equalp. After that, MatchEndAfterBoundX2 requires the arguments to be used up. With X =
		/// (a b): the arguments (a b) match; (a b c) fails the end check; (a) runs out while (b) is
		/// still expected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchBoundXSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start = null;
			
			// Only the first value of the binding is examined. Anything but a SegmentAtom raises
			// an exception instead of failing quietly.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
			if(val is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				
			{
				var seg = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)val;
				end = seg.getEnd();
				start = seg.getStart();
				
			}
			else
				
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			
			// start and end are compared by reference, so the walk stops at the exact cell that
			// closes the bound segment.
			while(start != end)
				
			{
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// A missing argument and an unequal argument are both treated as a plain
					// failure.
					if(!exp.car.equalp(start.car))
						
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				start = start.cdr;
				exp = exp.cdr;
				
			}
			
			// The walk consumed exactly as many arguments as the segment holds. Any leftover
			// arguments now cause the match to fail.
			return MatchEndAfterBoundX2(exp,cframe,env,globals);
			
			
		}
		
		/// <summary>
		/// Accepts only when no arguments remain, returning the frame unchanged as the single
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchEndAfterBoundX2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				
				return cframe;
			
			else
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Same end check as MatchEndAfterBoundX2. It is used by BindXSegment2 at each point where
		/// the X segment could end.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchEndAfterX2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				
				return cframe;
			
			else
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Same WfcObject matcher as MatchWfcObject32, but its arguments go through the
		/// MatchAttributesSegment2 path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchWfcObject2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.WfcObjectSymbol)) != null)
				
				return MatchWfcObjectArguments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			
			else
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchWfcObjectArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAttributesSegment2(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Same attribute-list scan as MatchAttributesSegment3. Here multiple frames go to entry
		/// 97, and the remainder goes to MatchActiveXFlagAndConstructor2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchAttributesSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oldF = cframe;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.AttributesSymbol,seg));

			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				
			{
				// As in MatchAttributesSegment3, elements are matched against oldF. This lets a
				// second attribute list be checked against the X bound by the first.
				if((result = MatchAttributeElement2(exp.car,oldF,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					
					if(result.isSingletonStream())
						
						oldF = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
					
					else
						
						return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,97,new object[] { exp,iseg,env,globals}));
					
					
				}
				else
					
					return MatchActiveXFlagAndConstructor2(exp,cframe,env,globals);
				
				
				seg.setEnd(exp);
				
			}
			// When every element was an attribute list, exp is nil here and the next call returns
			// the empty stream.
			return MatchActiveXFlagAndConstructor2(exp,cframe,env,globals);
			
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchAttributeElement2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAttributeList22(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Same flag-and-constructor step as MatchActiveXFlagAndConstructor3, but the elements
		/// after the constructor go to entry 96.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchActiveXFlagAndConstructor2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ActiveXFlagSymbol,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = exp.cdr;
				
			}
			else
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				
				return MatchConstructor2(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,96,new object[] { exp.cdr,env,globals}));
			
			else
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Binds Name to the first element, then lets BindRestSegment2 decide how much of the
		/// remainder Rest covers. An empty list does not match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchNameAndRest2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = exp.cdr;
				
			}
			else
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return BindRestSegment2(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds Rest to a segment that starts empty at exp and widens by one element per pass. At
		/// each length it tries MatchEndAfterRest2, so the shortest Rest that satisfies that check
		/// is tried first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindRestSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oldF = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol,seg));

			
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				
			{
				// On the first success, the result is interleaved with entry 95. That entry
				// receives the current position, iseg and oldF, the frame from before Rest was
				// bound.
				if((result = MatchEndAfterRest2(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,95,new object[] { exp,iseg,oldF,env,globals}));
				
				exp = exp.cdr;
				
				seg.setEnd(exp);
				
			}
			
			// Once the loop reaches nil, Rest covers every remaining element. This is the last
			// split to try.
			return MatchEndAfterRest2(exp,cframe,env,globals);
			
			
		}
	}
}
