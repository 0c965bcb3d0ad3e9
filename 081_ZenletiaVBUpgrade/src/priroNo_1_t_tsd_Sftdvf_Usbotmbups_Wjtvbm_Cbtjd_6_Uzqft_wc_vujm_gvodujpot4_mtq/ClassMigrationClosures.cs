/*
 * Pattern-matching closures that answer class-migration questions, with closureid choosing which
 * of four rules apply runs. Each rule pairs a Match method with an Action. The Match method
 * returns the empty stream on failure or a frame of variable bindings. The Action runs in this.env
 * extended by that frame's head and calls helpers looked up there, such as SegmentIncludes and
 * IsClassMigToDiffClassStrict. Only rule 3 can also yield a stream of results under
 * CallXOperatorSymbol, re-entering through call.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq
{
	[Serializable()]
	public class ClassMigrationClosures:ClosureAtom
	{
		public Flowable MatchFunType(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			// Fails unless args hold exactly one element: nil fails, and so does any list with a
			// second element, so (a) passes but () and (a b) do not.
			bool test =(exp==Compound.nil ||
				!(exp.cdr==Compound.nil));
			if(!test)
			{
				return MatchFunTypeFunctor(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunTypeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check returns null unless the argument is a compound headed by the FunType
			// functor; on success exp holds that compound, so its cdr is the functor's argument
			// list.
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolRegistry.FunTypeSymbol)))!=null)
				return BindFunTypeArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable BindFunTypeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A functor with no arguments fails; otherwise the first argument becomes Type. For
			// (funtype T s1 s2), Type is T and the segment bound next holds (s1 s2).
			if(!(exp==Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, (Flowable)exp.car));exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindStatementSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindStatementSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Statement spans every remaining argument, possibly none, and the extended frame is
			// the match result.
			return cframe=cframe.addBinding(new Binding(SymbolRegistry.StatementSymbol, (Flowable)new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable FunTypeAction(Environment env, Globals globals)
		{
			// Calls the IsClassMigToDiffClassStrict value bound in the environment with the
			// one-element list (Type).
			return env.lookupVariable(SymbolRegistry.IsClassMigToDiffClassStrictSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons((Flowable)Compound.nil),null,globals);
		}
		public Flowable MatchRString(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			bool test =(exp==Compound.nil ||
				!(exp.cdr==Compound.nil));
			if(!test)
			{
				// The sole argument is bound as CompleteName only when AMHelper.isType accepts it
				// as an RString.
				test=!(AMHelper.isType(SymbolRegistry.RStringSymbol,exp.car,env,globals));
				if(!test)
				{
					cframe=cframe.addBinding(new Binding(SymbolRegistry.CompleteNameSymbol, (Flowable)exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MigratedClassAction(Environment env, Globals globals)
		{
			// Asks SegmentIncludes with (CompleteName, ClassesMigToDiffClass); the same call in
			// NotSupportedClassAction tests Type against NotSupportedClassesExceptions instead.
			return env.lookupVariable(SymbolRegistry.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolRegistry.CompleteNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ClassesMigToDiffClassSymbol).crossCons((Flowable)Compound.nil)),null,globals);
		}
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			bool test =(exp==Compound.nil ||
				!(exp.cdr==Compound.nil));
			if(!test)
			{
				// Any single argument matches without binding anything, so SingleArgumentAction
				// answers false for every one-element list.
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable SingleArgumentAction(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		public Flowable MatchSingleType(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			bool test =(exp==Compound.nil ||
				!(exp.cdr==Compound.nil));
			if(!test)
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable NotSupportedClassAction(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.NotSupportedClassesExceptionsSymbol).crossCons((Flowable)Compound.nil)),null,globals);
		}


		/// <summary>
		/// Selects the rule apply runs; only 0 to 3 have a case, and any other value leaves x and r
		/// null, so apply returns null.
		/// </summary>
		public int closureid=0;
		public ClassMigrationClosures(int cid,Environment env, Globals globals):base(env){closureid=cid;}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable r=null;
			Flowable x=null;
			bool test;
			switch(closureid)
			{
				case 3:
					x=MatchFunType(args,this.env,globals);
					test=(x!=KStream.theEmptyStream);
					// A plain call uses only the first frame; a call with CallXOperatorSymbol
					// flatmaps every frame through call label 0.
					if(test)
						if(!(exp==SymbolRegistry.CallXOperatorSymbol))
							r=FunTypeAction(this.env.adjoin((Frame) x.getHead()),globals);
						else r=x.flatmap(new GenericInternalFunction(this,0,new object[]{globals}));
					break;
				case 2:
					x=MatchRString(args,this.env,globals);
					test=(x!=KStream.theEmptyStream);
					if(test)
						r=MigratedClassAction(this.env.adjoin((Frame) x.getHead()),globals);
					break;
				case 1:
					x=MatchSingleArgument(args,this.env,globals);
					test=(x!=KStream.theEmptyStream);
					if(test)
						r=SingleArgumentAction(this.env.adjoin((Frame) x.getHead()),globals);
					break;
				case 0:
					x=MatchSingleType(args,this.env,globals);
					test=(x!=KStream.theEmptyStream);
					if(test)
						r=NotSupportedClassAction(this.env.adjoin((Frame) x.getHead()),globals);
					break;
			}
			// No match: under CallXOperatorSymbol the result is an empty stream, a symbol exp is
			// returned as is, and any other exp raises OutOfTheLanguageException.
			test=(x==KStream.theEmptyStream);
			if(test)
			{
				test=(exp==SymbolRegistry.CallXOperatorSymbol);
				if(test)
					r=KStream.theEmptyStream;
				else
				{
					test=(exp is SymbolAtom);
					if(test)
					{
						r=exp;
					}
					else throw new OutOfTheLanguageException(exp);
				}
			}
			return r;
		}
		/// <summary>
		/// Rebuilds the same rule over another environment; the null globals is never stored by the
		/// constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){return new ClassMigrationClosures(closureid,env,null);}
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable r = null;
			switch (label)
			{
				default:
				break;
				
				case 0:
				// The adjoined environment passes through the static
				// InternalFunction.addjoinresult before FunTypeAction reads it; other labels
				// return null.
				InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					r = FunTypeAction(InternalFunction.addjoinresult, (Globals) state[0]);
				break;

			}
			return r;
		}
	}
}
