/*
 * Pattern-matching closures for type and value queries on VB elements, with closureid choosing one
 * of four rules in apply. A Match method returns the empty stream or a frame binding the argument
 * to Value, Type or Anything. Its Action then runs in this.env extended by that frame. The Action
 * calls helpers looked up there, or operations fetched from SymbolTable or FormatExpression
 * through MUtils.the_sexecuting. Rules 3 and 1 answer nil for any input of their shape. Rules 2
 * and 0 first need AMHelper.isType to confirm a VbIdentifier or VbUserType.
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
	public class TypeValueClosures:ClosureAtom
	{
		public Flowable MatchAnyArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			// All arguments, any number including none, become one Anything segment, and the frame
			// rather than the empty stream is returned.
			return BindAnythingSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindAnythingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolRegistry.AnythingSymbol, (Flowable)new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable AnyArgumentsAction(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		public Flowable MatchVbIdentifier(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			// Fails unless args hold exactly one element: (x) passes while () and (x y) do not.
			bool test =(exp==Compound.nil ||
				!(exp.cdr==Compound.nil));
			if(!test)
			{
				// Only an argument that AMHelper.isType accepts as a VbIdentifier is bound as
				// Value.
				test=!(AMHelper.isType(SymbolRegistry.VbIdentifierSymbol,exp.car,env,globals));
				if(!test)
				{
					cframe=cframe.addBinding(new Binding(SymbolRegistry.ValueSymbol, (Flowable)exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EnumElementValueAction(Environment env, Globals globals)
		{
			// Calls EnumElementValue with two arguments. The first is the type SymbolTable's
			// GetType gives for Value. The second is GetRightSide applied to the expression
			// FormatExpression's GetExpr returns for Value.
			return env.lookupVariable(SymbolRegistry.EnumElementValueSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetTypeSymbol,env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolRegistry.GetRightSideSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetExprSymbol,env.lookupVariable(SymbolRegistry.FormatExpressionSymbol)).apply(env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
		}
		public Flowable MatchSingleValue(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			bool test =(exp==Compound.nil ||
				!(exp.cdr==Compound.nil));
			if(!test)
			{
				// Any single argument is bound to Value, though SingleValueAction ignores it and
				// returns nil.
				cframe=cframe.addBinding(new Binding(SymbolRegistry.ValueSymbol, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable SingleValueAction(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		public Flowable MatchVbUserType(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			bool test =(exp==Compound.nil ||
				!(exp.cdr==Compound.nil));
			if(!test)
			{
				test=!(AMHelper.isType(SymbolRegistry.VbUserTypeSymbol,exp.car,env,globals));
				if(!test)
				{
					cframe=cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, (Flowable)exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable UserTypeMigratedAction(Environment env, Globals globals)
		{
			// Looks up Type's complete name through SymbolTable's GetCompleteName, then passes
			// that one-element list to IsClassMigToDiffClassStrict.
			return env.lookupVariable(SymbolRegistry.IsClassMigToDiffClassStrictSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol,env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil),null,globals);
		}

		/// <summary>
		/// Rule selector; values outside 0 to 3 leave x and r null, so apply returns null.
		/// </summary>
		public int closureid=0;
		public TypeValueClosures(int cid,Environment env, Globals globals):base(env){closureid=cid;}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable r=null;
			Flowable x=null;
			bool test;
			switch(closureid)
			{
				case 3:
					x=MatchAnyArguments(args,this.env,globals);
					test=(x!=KStream.theEmptyStream);
					// Only rule 3 flatmaps under CallXOperatorSymbol, calling back through label 0
					// so each frame yields AnyArgumentsAction's nil.
					if(test)
						if(!(exp==SymbolRegistry.CallXOperatorSymbol))
							r=AnyArgumentsAction(this.env.adjoin((Frame) x.getHead()),globals);
						else r=x.flatmap(new GenericInternalFunction(this,0,new object[]{globals}));
					break;
				case 2:
					x=MatchVbIdentifier(args,this.env,globals);
					test=(x!=KStream.theEmptyStream);
					if(test)
						r=EnumElementValueAction(this.env.adjoin((Frame) x.getHead()),globals);
					break;
				case 1:
					x=MatchSingleValue(args,this.env,globals);
					test=(x!=KStream.theEmptyStream);
					if(test)
						r=SingleValueAction(this.env.adjoin((Frame) x.getHead()),globals);
					break;
				case 0:
					x=MatchVbUserType(args,this.env,globals);
					test=(x!=KStream.theEmptyStream);
					if(test)
						r=UserTypeMigratedAction(this.env.adjoin((Frame) x.getHead()),globals);
					break;
			}
			// No match: CallXOperatorSymbol gives an empty stream, a symbol exp comes back
			// unchanged, and any other exp throws OutOfTheLanguageException.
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
		public override ClosureAtom getcopy(Environment env){return new TypeValueClosures(closureid,env,null);}
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable r = null;
			switch (label)
			{
				default:
				break;
				
				case 0:
				// The frame's environment passes through the static InternalFunction.addjoinresult
				// before AnyArgumentsAction; unknown labels return null.
				InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					r = AnyArgumentsAction(InternalFunction.addjoinresult, (Globals) state[0]);
				break;

			}
			return r;
		}
	}
}
