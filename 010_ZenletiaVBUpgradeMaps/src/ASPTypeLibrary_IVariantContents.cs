/*
 * Three closures each check that they were called with exactly one argument, bind it to a variable
 * in a fresh frame, and evaluate a fixed expression in the captured environment extended by that
 * frame. matchArguments produces that frame or the empty-stream marker, and apply turns the marker
 * into an exception before building its result by looking up variables and applying them to
 * argument lists. Constant argument lists are built on first use and cached in static fields, so
 * later calls reuse the same Compound objects.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;



namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure over the environment given to the constructor; calling it binds its single argument
	/// to m4370 and runs a two-stage call.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_IVariantContents_Count:ClosureAtom
    {
        public ASPTypeLibrary_IVariantContents_Count(Environment env) : base(env)
        {

        }
        /// <summary>
        /// Any argument count other than one raises an exception before any variable lookup
        /// happens.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null; Flowable head = matchArguments(args, env, globals);
            
            // theEmptyStream is the failure marker from matchArguments, and it is recognised by
            // reference equality.
            if (head == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
        
            // The frame is layered over the captured environment rather than the caller's, so
            // lookups below find the bound argument first and then the closure's own definitions.
            env = this.env.adjoin((Frame) head.getHead());
            
           
            // z14243 is applied to a cached one-element list, and its result, appended to nil, is
            // passed to z14371. The Flowable that call returns is then applied to a one-element
            // list holding the value bound to m4370.
            return env.lookupVariable(xxxx.z14371).apply(env.lookupVariable(xxxx.z14243).apply(((xxxxx.m4384!=null)?xxxxx.m4384:(xxxxx.m4384=new Compound((Sexp) xxxxx.z14383, (Compound) Compound.nil))), null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals);
            
        }
        public Flowable matchArguments(Compound exp, Environment env, Globals globals)
        {
            // The test passes only when exp is non-empty and its cdr is nil: an empty list and a
            // two-element list both yield the empty stream, while a one-element list binds its
            // car.
            Frame frame = PairFrame.nil; if (!(( exp == Compound.nil ? true:! (exp.cdr == Compound.nil) )))
            {
                frame = frame.addBinding(new Binding(xxxx.m4370, (Flowable) ((Compound) exp).car));
                return frame;
            } else
            { return KStream.theEmptyStream; }
        }
    }
	/// <summary>
	/// Uses the same single-argument protocol, binding the argument to z14247, but its body is one
	/// call to m4248 with a five-element list.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_IVariantContents:ClosureAtom
    {
        public ASPTypeLibrary_IVariantContents(Environment env) : base(env)
        {

        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null; Flowable head = matchArguments(args, env, globals);
            
            if (head == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
        
            env = this.env.adjoin((Frame) head.getHead());
            
           
            // Each list element is z14249 applied to a two-element list. The first, second and
            // fifth lists are cached constants. The third and fourth pair a constant with the
            // result of calling m4256 or m4378 on a cached list, so those two calls run on every
            // invocation.
            return env.lookupVariable(xxxx.m4248).apply(
                env.lookupVariable(xxxx.z14249).apply(((xxxxx.m4252!=null)?xxxxx.m4252:(xxxxx.m4252=new Compound((Sexp) xxxxx.m4250, (Compound) new Compound((Sexp) xxxxx.z14251, (Compound) Compound.nil)))), null, globals).crossCons(
                env.lookupVariable(xxxx.z14249).apply(((xxxxx.m4430!=null)?xxxxx.m4430:(xxxxx.m4430=new Compound((Sexp) xxxxx.m178, (Compound) new Compound((Sexp) xxxxx.z14429, (Compound) Compound.nil)))), null, globals).crossCons(
                env.lookupVariable(xxxx.z14249).apply(((Sexp) xxxxx.z14255).crossCons(env.lookupVariable(xxxx.m4256).apply(((xxxxx.m4258!=null)?xxxxx.m4258:(xxxxx.m4258=new Compound((Sexp) xxxxx.z14257, (Compound) Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(
                env.lookupVariable(xxxx.z14249).apply(((Sexp) xxxxx.z1181).crossCons(env.lookupVariable(xxxx.m4378).apply(((xxxxx.z14431!=null)?xxxxx.z14431:(xxxxx.z14431=new Compound((Sexp) xxxxx.z14429, (Compound) Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(
                env.lookupVariable(xxxx.z14249).apply(((xxxxx.z14261!=null)?xxxxx.z14261:(xxxxx.z14261=new Compound((Sexp) xxxxx.m4260, (Compound) new Compound((Sexp) xxxxx.z11067, (Compound) Compound.nil)))), null, globals).crossCons(Compound.nil))))), null, globals);
        }
        public Flowable matchArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil; if (!(( exp == Compound.nil ? true:! (exp.cdr == Compound.nil) )))
            {
                frame = frame.addBinding(new Binding(xxxx.z14247, (Flowable) ((Compound) exp).car));
                return frame;
            } else
            { return KStream.theEmptyStream; }
        }
    }
	/// <summary>
	/// Built like the Count closure, with the argument bound to m4370, but z14413 builds the
	/// callable from a different cached constant list.
	/// </summary>
	[Serializable]
	public class ASPTypeLibrary_IVariantDictionary_RemoveAll:ClosureAtom
    {
        public ASPTypeLibrary_IVariantDictionary_RemoveAll(Environment env) : base(env)
        {

        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null; Flowable head = matchArguments(args, env, globals);
            
            if (head == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
        
            env = this.env.adjoin((Frame) head.getHead());
            
           
            return env.lookupVariable(xxxx.z14413).apply(env.lookupVariable(xxxx.z14243).apply(((xxxxx.z14425!=null)?xxxxx.z14425:(xxxxx.z14425=new Compound((Sexp) xxxxx.m4424, (Compound) Compound.nil))), null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals);
            
        }
        public Flowable matchArguments(Compound exp, Environment env, Globals globals)
        {
            // Uses the same exactly-one check, and the one-binding frame itself is returned as the
            // Flowable result.
            Frame frame = PairFrame.nil; if (!(( exp == Compound.nil ? true:! (exp.cdr == Compound.nil) )))
            {
                frame = frame.addBinding(new Binding(xxxx.m4370, (Flowable) ((Compound) exp).car));
                return frame;
            } else
            { return KStream.theEmptyStream; }
        }
    }
}
