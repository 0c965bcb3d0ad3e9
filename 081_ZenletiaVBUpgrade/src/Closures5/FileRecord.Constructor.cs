/*
 * Declares FileRecord's public parameterless constructor, which does nothing beyond calling the
 * FileBase constructor.
 */
namespace Zenletia.VBUpgrade.Closures5
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;

    public partial class FileRecord : FileBase
    {
        public FileRecord() : base()
        {
            // The bare return is the whole body, so every bit of setup comes from FileBase.
            return ;
        }
    }
}
