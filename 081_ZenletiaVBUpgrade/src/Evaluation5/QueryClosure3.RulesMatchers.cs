/*
 * Pattern-matches toolbar and button expressions held in environment variables and rebuilds them
 * with changed properties. ExecuteQuery checks that the toolbar expression is headed by
 * RubyObjectAmpersand, binds its parts into a frame, and maps a new QueryClosure3 built with the
 * number 5 over its remaining elements. ResolveRules and ApplyRules do the same for a single
 * button and rewrite its width, height, auto-size and check-on-click properties. Each matching
 * step returns either a frame or theEmptyStream. Steps chain through flatmap or interleave with
 * numbered continuations that carry the remaining arguments, env and globals, and callers use only
 * the first frame found.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5 {
	public partial class QueryClosure3 : ClosureAtom
	{
		/// <summary>
		/// Entry point that only forwards to ExecuteQuery, so both give the same result for the
		/// same env and globals.
		/// </summary>
		public Flowable Execute(Environment env,Globals globals)
		{
			return ExecuteQuery(env, globals);
		}
		
		public Flowable ExecuteQuery(Environment env,Globals globals)
		{
			// The toolbar expression is read from env and not passed in, so TheToolbarElement must
			// be bound before this runs.
			Sexp q = env.lookupVariable(MigrationSymbols.TheToolbarElement).getHead();
			Flowable u = null;
			Frame oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The match result is compared by reference with the shared theEmptyStream object; any
			// other stream counts as success.
			if( ((u=MatchTop(q,oframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				// Only the first frame of the match stream is joined into env, so any further
				// solutions are ignored.
				env = env.adjoin(u.getHead());
				// Rebuilds the toolbar as RubyObjectAmpersand applied to TButtons, ButtonsName and
				// the results of MapSegment. MapSegment runs a new QueryClosure3(5, env, globals)
				// over TheButtonsElements, and those results are spliced in with crossAppend
				// rather than nested as one list.
				return (env.lookupVariable(MigrationSymbols.RubyObjectAmpersand).apply(env.lookupVariable(MigrationSymbols.TButtons).crossCons(env.lookupVariable(MigrationSymbols.ButtonsName).crossCons(env.lookupVariable(MigrationSymbols.MapSegment).apply(new QueryClosure3(5,env,globals).crossCons(env.lookupVariable(MigrationSymbols.TheButtonsElements).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil))),null,globals));
			}
			else {
				// On a failed match an empty frame is adjoined, and the toolbar expression is
				// returned as it was read.
				u = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(u.getHead());
				return (env.lookupVariable(MigrationSymbols.TheToolbarElement));
			}
		}
		public Flowable BindSingleElement(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Passes only for a list of exactly one element. For (x), TheButtonsElement is bound
			// to x; for () or (x y) the result is theEmptyStream.
			if(! (exp==Compound.nil || exp.cdr!=Compound.nil)   )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TheButtonsElement,exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards to ResolveRules, the per-button counterpart of Execute.
		/// </summary>
		public Flowable Resolve(Environment env,Globals globals)
		{
			return ResolveRules(env, globals);
		}
		
		public Flowable ResolveRules(Environment env,Globals globals)
		{
			// Reads the current button expression from env, so TheButtonsElement must already be
			// bound.
			Sexp q = env.lookupVariable(MigrationSymbols.TheButtonsElement).getHead();
			Flowable u = null;
			Frame oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( ((u=MatchHead(q,oframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				// As in ExecuteQuery, only the first matching frame is used before the rules are
				// applied.
				env = env.adjoin(u.getHead());
				return ApplyRules(env, globals);
			}
			else {
				u = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(u.getHead());
				// When the button does not match, it is returned unchanged, so the caller can map
				// this over every element.
				return (env.lookupVariable(MigrationSymbols.TheButtonsElement));
			}
		}
		public Flowable ApplyRules(Environment env,Globals globals)
		{
			// The Width property and then the Height property are removed from TheButtonElements,
			// and the variable is reassigned after each removal. forceAllSolutions makes each
			// removal happen before the next line reads the variable.
			env.setVariable(MigrationSymbols.TheButtonElements,env.lookupVariable(MigrationSymbols.RemoveProperty).apply(SExpressionAtoms.WidthName.crossCons(env.lookupVariable(MigrationSymbols.TheButtonElements).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
			env.setVariable(MigrationSymbols.TheButtonElements,env.lookupVariable(MigrationSymbols.RemoveProperty).apply(SExpressionAtoms.HeightName.crossCons(env.lookupVariable(MigrationSymbols.TheButtonElements).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.GetPropValueTheButtonElementsStyleValue,env.lookupVariable(MigrationSymbols.GetPropertyValue).apply(SExpressionAtoms.StyleName.crossCons(env.lookupVariable(MigrationSymbols.TheButtonElements).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			Flowable ampersand = env.lookupVariable(MigrationSymbols.RubyObjectAmpersand);
			Flowable button = env.lookupVariable(MigrationSymbols.TButton);
			Flowable name = env.lookupVariable(MigrationSymbols.ButtonName);
			// The new Width is VbPropKeyword applied to WidthName and the Quotient of
			// TheButtonWidthNumericValue divided by FloatAtom176; both values are read from env.
			Flowable width = env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(SExpressionAtoms.WidthName.crossCons(env.lookupVariable(MigrationSymbols.Quotient).apply(env.lookupVariable(MigrationSymbols.TheButtonWidthNumericValue).crossCons(SExpressionAtoms.FloatAtom176.crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
			// Height is built the same way from TheButtonHeightNumericValue with the same divisor.
			Flowable height = env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(SExpressionAtoms.HeightName.crossCons(env.lookupVariable(MigrationSymbols.Quotient).apply(env.lookupVariable(MigrationSymbols.TheButtonHeightNumericValue).crossCons(SExpressionAtoms.FloatAtom176.crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
			// The list (AutoSizeName FALSE) is built once and cached in a static field, so later
			// calls reuse that same object.
			if (SExpressionAtoms.CachedCompound24 == null)
				SExpressionAtoms.CachedCompound24 = new Compound((Sexp)SExpressionAtoms.AutoSizeName,new Compound((Sexp)Globals.FALSE,(Compound)Compound.nil));
			Flowable autoSize = env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(SExpressionAtoms.CachedCompound24,null,globals);
			// Captured after the removals, so the rebuilt button holds its remaining properties
			// without the old Width and Height.
			Flowable elements = env.lookupVariable(MigrationSymbols.TheButtonElements);
			Flowable checkOnClick;
			// Works as a short-circuit AND. If the CheckOnClick property does not equal
			// IntegerAtom0, the result is FALSE at once. Otherwise the stored Style value must
			// equal IntegerAtom1 for the condition to pass.
			if ((env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.GetPropertyValue).apply(SExpressionAtoms.CheckOnClickName.crossCons(env.lookupVariable(MigrationSymbols.TheButtonElements).crossCons(Compound.nil)),null,globals).crossCons(SExpressionAtoms.IntegerAtom0.crossCons(Compound.nil)),null,globals).getHead()==Globals.FALSE?Globals.FALSE:env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.GetPropValueTheButtonElementsStyleValue).crossCons(SExpressionAtoms.IntegerAtom1.crossCons(Compound.nil)),null,globals)).getHead()!=Globals.FALSE)
			{
				Flowable keyword = env.lookupVariable(MigrationSymbols.VbPropKeyword);
				// The argument list (CheckOnClickName TRUE FALSE) is cached the same way as the
				// AutoSize list.
				if (SExpressionAtoms.CachedCompound23 == null)
					SExpressionAtoms.CachedCompound23 = new Compound((Sexp)SExpressionAtoms.CheckOnClickName,new Compound((Sexp)Globals.TRUE,new Compound((Sexp)Globals.FALSE,(Compound)Compound.nil)));
				checkOnClick = keyword.apply(SExpressionAtoms.CachedCompound23,null,globals);
			}
			else
				checkOnClick = env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil,null,globals);
			// The result is RubyObjectAmpersand applied to TButton, ButtonName, width, height and
			// autoSize. The remaining elements and the checkOnClick result are then spliced onto
			// the end with crossAppend.
			return ampersand.apply(button.crossCons(name.crossCons(width.crossCons(height.crossCons(autoSize.crossCons(elements.crossAppend(checkOnClick.crossAppend(Compound.nil))))))),null,globals);
		}
		public Flowable MatchHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is headed by RubyObjectAmpersand,
			// and the cast to Compound relies on that non-null result.
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.RubyObjectAmpersand)) != null )
			{
				return (MatchArguments(((Compound)exp).cdr,cframe,env,globals));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// An empty argument list cannot match, because the pattern needs at least a type in
			// first position.
			if( exp != Compound.nil )	
			{
				// Each frame produced by matching the first argument is passed to continuation 28,
				// together with the remaining arguments.
				Flowable g = MatchFirst(exp.car,cframe,env,globals);
				QueryClosure3 l = this;
				int m = 28;
				object[] n = new object[3];
				n[0] = exp.cdr; n[1] = env; n[2] = globals;
				return g.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(l,m,n));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable ExtendFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds ButtonName to the next argument, and everything after it becomes the element
			// segment.
			if( exp != Compound.nil )	
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ButtonName,exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// The rest of the list is wrapped in a SegmentAtom so that it can be spliced into the
			// rebuilt expression later.
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TheButtonElements,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchFirst(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable x = null;
			// The frames from MatchPair go to continuation 27, which receives the first argument
			// itself.
			x = MatchPair(exp,cframe,env,globals);
			Flowable track = x ;
			QueryClosure3 l = this;
			int m = 27;
					object[] n = new object[3];
					n[0] = exp; n[1] = env; n[2] = globals;
					return track.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(l,m,n));
		}
		public Flowable BindVariable(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds TButton to the whole matched type expression, not just to its arguments.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TButton,exp));
			return cframe;
		}
		public Flowable MatchPair(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
				Frame cframeTemp = cframe; 
			Flowable x = null;
			// Results of MatchPredicateHead are interleaved with a deferred promise numbered 26,
			// so alternative matches can take turns in the stream.
			x = MatchPredicateHead(exp,cframe,env,globals);
				Flowable track = x ;
				QueryClosure3 l = this;
				int m = 26;
					object[] n = new object[4];
					n[0] = exp; n[1] = cframeTemp; n[2] = env; n[3] = globals;
					return  track.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(l,m,n));
		}
		public Flowable Match(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchPredicate(exp,cframe,env,globals);
		}
		public Flowable MatchPredicate(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Accepts only expressions headed by TypeAmpersand.
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.TypeAmpersand)) != null )
			{
				return CheckEmptyTail(((Compound)exp).cdr,cframe,env,globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable CheckEmptyTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Succeeds only when the tail is exactly one element equal to M4ButtonName, and then
			// returns cframe unchanged.
			if(! (exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(SExpressionAtoms.M4ButtonName)) )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchPredicateHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.TypeAmpersand)) != null )
			{
				return CheckNoTail(((Compound)exp).cdr,cframe,env,globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable CheckNoTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Same test as CheckEmptyTail but against ButtonName, giving MatchPredicateHead a
			// second accepted type form.
			if(! (exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(SExpressionAtoms.ButtonName)) )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchTop(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The toolbar pattern uses the same RubyObjectAmpersand head as the button pattern,
			// but continues through the Top and Rest methods.
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.RubyObjectAmpersand)) != null )
			{
				return MatchArgumentsTop(((Compound)exp).cdr,cframe,env,globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchArgumentsTop(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if( exp != Compound.nil )	
			{
				// The first argument is matched by MatchRest, and each resulting frame goes to
				// continuation 25 with the remaining arguments.
				Flowable g = MatchRest(exp.car,cframe,env,globals);
				QueryClosure3 l = this;
				int m = 25;
				object[] n = new object[3];
				n[0] = exp.cdr; n[1] = env; n[2] = globals;
				return g.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(l,m,n));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable ExtendFrameWithFirst(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if( exp != Compound.nil )	
			{
				// Binds ButtonsName to the argument after the type, and the rest becomes the
				// TheButtonsElements segment.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ButtonsName,exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindRestSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TheButtonsElements,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchRest(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable x = null;
			// The frames from MatchSequence go to continuation 24, which receives the first
			// argument itself.
			x = MatchSequence(exp,cframe,env,globals);
			Flowable track = x ;
			QueryClosure3 l = this;
			int m = 24;
					object[] n = new object[3];
					n[0] = exp; n[1] = env; n[2] = globals;
					return track.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(l,m,n));
		}
		public Flowable BindRest(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds TButtons to the whole type expression, mirroring BindVariable for the toolbar
			// case.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TButtons,exp));
			return cframe;
		}
		public Flowable MatchSequence(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
				Frame cframeTemp = cframe; 
			Flowable x = null;
			// Interleaved with the deferred promise numbered 23, which gets the frame as it was on
			// entry.
			x = MatchSequenceHead(exp,cframe,env,globals);
				Flowable track = x ;
				QueryClosure3 l = this;
				int m = 23;
					object[] n = new object[4];
					n[0] = exp; n[1] = cframeTemp; n[2] = env; n[3] = globals;
					return  track.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(l,m,n));
		}
	}
}
