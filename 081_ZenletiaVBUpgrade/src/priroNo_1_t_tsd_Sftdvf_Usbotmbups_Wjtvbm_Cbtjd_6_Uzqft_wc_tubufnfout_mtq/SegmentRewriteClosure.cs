/*
 * Rewrites the first entry of the statement list held in the StatementsStack variable, using one
 * of four rewrites chosen by closureid. Each rewrite takes the head of that variable and requires
 * it to be a SegmentAtom whose first item passes the Bag functor check and has exactly three
 * arguments. It binds those arguments and the remaining items (Rest) in a frame, adjoins the frame
 * to the environment, and sets StatementsStack to a rebuilt Segment. Failure is signalled by
 * KStream.theEmptyStream. Continuations made with GenericInternalFunction come back through call,
 * where a numeric label selects the next step.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
	/// <summary>
	/// The closure's behaviour is fixed by closureid: 3 wraps an action call, 2 inserts
	/// RemoveStatement, 1 inserts CommentStatement, and 0 adds new statements ahead of the post
	/// statements.
	/// </summary>
	[Serializable]
	public class SegmentRewriteClosure : ClosureAtom
	{
		/// <summary>
		/// For closureid 3, binds ActionFunction to the first argument and hands the remaining
		/// arguments to BindSegmentHead. For example, args (f a b) give ActionFunction = f and
		/// Params = segment (a b).
		/// </summary>
		public Flowable StartMatch(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ActionFunction, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				// With no arguments at all, there is no action function to bind, so the match
				// fails and apply takes its fallback path.
				return KStream.theEmptyStream;
			}
			return BindSegmentHead(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps the whole remaining argument list in one SegmentAtom, so Params can later be
		/// spliced with crossAppend rather than consed as a single element. The returned frame
		/// doubles as the Flowable result.
		/// </summary>
		public Flowable BindSegmentHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ParamsSymbol, (Flowable) new SegmentAtom(
				exp, (Compound) Compound.nil)));
		}
		
		public Flowable RewriteTop(Environment env, Globals globals)
		{
			return RewriteTopCore(env, globals);
		}
		
		/// <summary>
		/// Rebuilds the top statement as Bag(PreStats, PostStats,
		/// StatsCustomActionStatOnly(ActionFunction Params...)) followed by the Rest items. When
		/// the head does not match, it returns Compound.nil instead of the empty stream, so apply's
		/// fallback does not see this as a failure.
		/// </summary>
		public Flowable RewriteTopCore(Environment env, Globals globals)
		{
			// Only the head of StatementsStack is read here. Every Core method in this class reads
			// the same variable and then overwrites it.
			Sexp exp = env.lookupVariable(MigrationSymbols.StatementsStack).getHead();
			Flowable result = null;
			Frame g_frame = PairFrame.nil;
			// Each match starts from an empty frame. The bindings come only from the statement
			// segment, while the env passed in already holds any bindings made from the arguments.
			if ((result = RewriteSegmentAtom(exp, g_frame, env, globals)) !=
				KStream.theEmptyStream)
			{
				// The first frame of the match stream is adjoined, so the lookups below can see
				// PreStats, PostStats and Rest next to the argument bindings.
				env = env.adjoin((Frame) result.getHead());
				// Params and Rest are joined with crossAppend, while the custom-action result and
				// the Bag are joined with crossCons. A Params segment (a b) therefore becomes the
				// arguments a b after ActionFunction, not a single nested list.
				return env.setVariable(MigrationSymbols.StatementsStack, env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(
					env.lookupVariable(MigrationSymbols.Bag).apply(env.lookupVariable(MigrationSymbols.PreStats).
					crossCons(env.lookupVariable(MigrationSymbols.PostStats).crossCons(env.lookupVariable(MigrationSymbols.StatsCustomActionStatOnly).
					apply(env.lookupVariable(MigrationSymbols.ActionFunction).crossCons(env.lookupVariable(MigrationSymbols.ParamsSymbol).
					crossAppend((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) 
					Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(MigrationSymbols.Rest).
					crossAppend((Flowable) Compound.nil)), (Flowable) null, globals));
			}
			else
			{
				result = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Any head value other than a SegmentAtom fails immediately, so a StatementsStack holding
		/// a single plain statement is never rewritten.
		/// </summary>
		public Flowable RewriteSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return RewriteSegmentItems(((SegmentAtom) 
					exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only the first item of the segment is matched. The rest of the items are passed along in
		/// the continuation state. An empty segment fails.
		/// </summary>
		public Flowable RewriteSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Label 4 comes back through call to BindTailSegment with state [rest items, env,
				// globals]. It receives each frame produced by RewriteFunctor and adds the Rest
				// binding to it.
				return RewriteFunctor(exp.car, cframe, env, globals).flatmap
					(new GenericInternalFunction(this, 4, new Object[]
					{
						exp.cdr, env, globals
					}
				));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to the unmatched tail of the segment. If the first item was the only one,
		/// Rest is an empty segment and the rebuilt Segment contains just the new Bag.
		/// </summary>
		public Flowable BindTailSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable) new SegmentAtom(
				exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// The functor check must return non-null, which means the item is accepted as a Bag form.
		/// Its cdr, the Bag's arguments, is then matched by arity.
		/// </summary>
		public Flowable RewriteFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp
				, ((Sexp) MigrationSymbols.Bag))) != null)
			{
				return BindTriplet(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly three Bag arguments. For example, Bag(p, q, x) binds PreStats = p and
		/// PostStats = q, while a Bag with two or four arguments fails.
		/// </summary>
		public Flowable BindTriplet(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PreStats, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PostStats, (Flowable) exp.car));
				exp = exp.cdr;
				
				// The third argument is skipped without being bound, because this rewrite replaces
				// it with the new action expression.
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable RewriteAlt(Environment env, Globals globals)
		{
			return RewriteAltCore(env, globals);
		}
		
		/// <summary>
		/// Same match as RewriteTopCore, but the third Bag slot becomes the value of
		/// RemoveStatement, and Rest is appended after the Bag.
		/// </summary>
		public Flowable RewriteAltCore(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(MigrationSymbols.StatementsStack).getHead();
			Flowable result = null;
			Frame g_frame = PairFrame.nil;
			if ((result = RewriteAltSegmentAtom(exp, g_frame, env, globals)) !=
				KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// Here the new third slot is consed as one element, unlike Params in the top
				// rewrite, which is spliced.
				return env.setVariable(MigrationSymbols.StatementsStack, env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(
					env.lookupVariable(MigrationSymbols.Bag).apply(env.lookupVariable(MigrationSymbols.PreStats).
					crossCons(env.lookupVariable(MigrationSymbols.PostStats).crossCons(env.lookupVariable(MigrationSymbols.RemoveStatement).
					crossCons((Flowable) Compound.nil)))
					, (Flowable) null, globals).crossCons(env.lookupVariable(MigrationSymbols.Rest).
					crossAppend((Flowable) Compound.nil)), (Flowable) null, globals));
			}
			else
			{
				result = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable RewriteAltSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return RewriteAltSegmentItems(((SegmentAtom) 
					exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable RewriteAltSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Label 3 routes the continuation to BindAltTailSegment. It has the same state
				// layout as label 4.
				return RewriteAltFunctor(exp.car, cframe, env, globals).flatmap
					(new GenericInternalFunction(this, 3, new Object[]
					{
						exp.cdr, env, globals
					}
				));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindAltTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAltTailSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindAltTailSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable) new SegmentAtom(
				exp, (Compound) Compound.nil)));
		}
		
		public Flowable RewriteAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp
				, ((Sexp) MigrationSymbols.Bag))) != null)
			{
				return BindAltTriplet(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same three-argument rule as BindTriplet. The third argument is dropped again because
		/// RemoveStatement takes its place.
		/// </summary>
		public Flowable BindAltTriplet(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PreStats, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PostStats, (Flowable) exp.car));
				exp = exp.cdr;
				
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable RewriteThird(Environment env, Globals globals)
		{
			return RewriteThirdCore(env, globals);
		}
		
		/// <summary>
		/// Same flow as the other Core methods, but the third Bag slot is filled with the value of
		/// CommentStatement.
		/// </summary>
		public Flowable RewriteThirdCore(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(MigrationSymbols.StatementsStack).getHead();
			Flowable result = null;
			Frame g_frame = PairFrame.nil;
			if ((result = RewriteThirdSegmentAtom(exp, g_frame, env, globals)) !=
				KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return env.setVariable(MigrationSymbols.StatementsStack, env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(
					env.lookupVariable(MigrationSymbols.Bag).apply(env.lookupVariable(MigrationSymbols.PreStats).
					crossCons(env.lookupVariable(MigrationSymbols.PostStats).crossCons(env.lookupVariable(MigrationSymbols.CommentStatement).
					crossCons((Flowable) Compound.nil)))
					, (Flowable) null, globals).crossCons(env.lookupVariable(MigrationSymbols.Rest).
					crossAppend((Flowable) Compound.nil)), (Flowable) null, globals));
			}
			else
			{
				result = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable RewriteThirdSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return RewriteThirdSegmentItems(((SegmentAtom) 
					exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable RewriteThirdSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Label 2 routes the continuation to BindThirdTailSegment.
				return RewriteThirdFunctor(exp.car, cframe, env, globals).flatmap
					(new GenericInternalFunction(this, 2, new Object[]
					{
						exp.cdr, env, globals
					}
				));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindThirdTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindThirdTailSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindThirdTailSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable) new SegmentAtom(
				exp, (Compound) Compound.nil)));
		}
		
		public Flowable RewriteThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp
				, ((Sexp) MigrationSymbols.Bag))) != null)
			{
				return BindThirdPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// In spite of the name, this also requires exactly three Bag arguments and binds only the
		/// first two.
		/// </summary>
		public Flowable BindThirdPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PreStats, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PostStats, (Flowable) exp.car));
				exp = exp.cdr;
				
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// For closureid 0, binds all arguments, including an empty list, as the NewStats segment.
		/// Unlike StartMatch, this never fails.
		/// </summary>
		public Flowable StartBareMatch(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindRootSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRootSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
				cframe = cframe.addBinding(new Binding(MigrationSymbols.NewStats, (Flowable) new SegmentAtom(
				exp, (Compound) Compound.nil)));
		}
		
		public Flowable RewriteFourth(Environment env, Globals globals)
		{
			return RewriteFourthCore(env, globals);
		}
		
		/// <summary>
		/// Rebuilds the head as Bag(PreStats, Segment(NewStats... PostStats...), ActionSymbol),
		/// followed by Rest. For example, NewStats (n) and PostStats (q) give a middle Segment(n
		/// q).
		/// </summary>
		public Flowable RewriteFourthCore(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(MigrationSymbols.StatementsStack).getHead();
			Flowable result = null;
			Frame g_frame = PairFrame.nil;
			if ((result = RewriteFourthSegmentAtom(exp, g_frame, env, globals)) !=
				KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// Both NewStats and PostStats are spliced with crossAppend, so PostStats is
				// expected to be a list whose items follow the new statements.
				return env.setVariable(MigrationSymbols.StatementsStack, env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(
					env.lookupVariable(MigrationSymbols.Bag).apply(env.lookupVariable(MigrationSymbols.PreStats).
					crossCons(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(env.lookupVariable(MigrationSymbols.NewStats).
					crossAppend(env.lookupVariable(MigrationSymbols.PostStats).crossAppend((Flowable) Compound.nil)), 
					(Flowable) null, globals).crossCons(env.lookupVariable(MigrationSymbols.ActionSymbol).crossCons(
					(Flowable) Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(MigrationSymbols.Rest).
					crossAppend((Flowable) Compound.nil)), (Flowable) null, globals));
			}
			else
			{
				result = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable RewriteFourthSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return RewriteFourthSegmentItems(((SegmentAtom) 
					exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable RewriteFourthSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Label 0 routes the continuation to BindFourthTailSegment.
				return RewriteFourthFunctor(exp.car, cframe, env, globals).flatmap
					(new GenericInternalFunction(this, 0, new Object[]
					{
						exp.cdr, env, globals
					}
				));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindFourthTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFourthTailSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindFourthTailSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable) new SegmentAtom(
				exp, (Compound) Compound.nil)));
		}
		
		public Flowable RewriteFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp
				, ((Sexp) MigrationSymbols.Bag))) != null)
			{
				return BindFourthTriplet(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This variant keeps the third Bag argument: it binds it as ActionSymbol so that
		/// RewriteFourthCore can put it back unchanged.
		/// </summary>
		public Flowable BindFourthTriplet(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PreStats, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PostStats, (Flowable) exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ActionSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Dispatches flatmap continuations. Labels 5 and 1 take the state [globals] and a frame
		/// stream. The other labels take [rest items, env, globals] and a single frame.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 5:
					// Adjoins the frame from StartMatch to this closure's own env and keeps it in
					// the static InternalFunction.addjoinresult before running the top rewrite.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = RewriteTop(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4:
					result = BindTailSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					result = BindAltTailSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					result = BindThirdTailSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					// Same as label 5, but for the NewStats frame, followed by the fourth rewrite.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = RewriteFourth(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					result = BindFourthTailSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Picks which rewrite apply performs. It is set only by the constructor and carried over
		/// by getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored. Each apply call receives its own globals.
		/// </summary>
		public SegmentRewriteClosure(int cid, Environment env, Globals globals) : base(env)
		{ closureid = cid; }
		
		/// <summary>
		/// Matches args for the selected rewrite and runs it. When exp is CallXOperator, the match
		/// stream is continued through flatmap instead of being evaluated directly on its first
		/// frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Object test = null;
			switch(closureid)
			{
				case 3:
					if ((test = StartMatch(args, env, globals)) != KStream.theEmptyStream)
					{
						// In direct mode, only the head frame of the match is used. In the
						// CallXOperator mode, the continuation handles each frame.
						if (exp != MigrationSymbols.CallXOperator)
						{
							result = RewriteTop(env.adjoin((Frame) ((Flowable) test).getHead()), globals);
						}
						else
						{
							result = ((Flowable) test).flatmap
								(new GenericInternalFunction(this, 5, new Object[]
								{
									globals
								}
							));
						}
					}
					break;
				case 2:
					// RewriteAlt takes no arguments. Any argument makes test the empty stream,
					// which sends the call to the fallback below.
					if(args == Compound.nil)
					{
						test = PairFrame.nil;
						result = RewriteAlt(env.adjoin((Frame) ((Flowable) test).getHead()), globals);
					}
					else
					{
						test = KStream.theEmptyStream;
					}
					break;
				case 1:
					// RewriteThird likewise accepts only an empty argument list.
					if(args == Compound.nil)
					{
						test = PairFrame.nil;
						result = RewriteThird(env.adjoin((Frame) ((Flowable) test).getHead()), globals);
					}
					else
					{
						test = KStream.theEmptyStream;
					}
					break;
				case 0:
					// StartBareMatch always returns a frame, so for closureid 0 the fallback below
					// is reached only through an unknown closureid path, never through a failed
					// match.
					if ((test = StartBareMatch(args, env, globals)) != KStream.theEmptyStream)
					{
						if (exp != MigrationSymbols.CallXOperator)
						{
							result = RewriteFourth(env.adjoin((Frame) ((Flowable) test).getHead()), globals);
						}
						else
						{
							result = ((Flowable) test).flatmap
								(new GenericInternalFunction(this, 1, new Object[]
								{
									globals
								}
							));
						}
					}
					break;
			}
			// Only a failed argument match reaches this point. A rewrite that runs but finds no
			// matching statement returns Compound.nil, which is not treated as failure.
			if(test == KStream.theEmptyStream)
			{
				if(exp == MigrationSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// Outside CallXOperator, a symbol exp is returned as it stands when the
					// arguments don't match. Any other exp is rejected.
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
		/// Copies only the rewrite selection. The new closure is bound to the given env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SegmentRewriteClosure(closureid, env, null);
		}
	}
	
}
