// Stand-in for the transformation types of the Project2015To2017.Migrate2019.Library package (not that
// library): transformations applied in order to a read project, and the sets that collect them.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Extensions.Logging;
using Project2015To2017.Definition;

namespace Project2015To2017.Transforms
{
    public interface ITransformation
    {
        void Transform(Project project);
    }

    /// <summary>
    /// A transformation applied only to legacy (non SDK-style) projects.
    /// </summary>
    public interface ILegacyOnlyProjectTransformation : ITransformation
    {
    }

    public enum TargetTransformationExecutionMoment
    {
        Early,
        Normal,
        Late
    }

    public interface ITransformationSet
    {
        IReadOnlyCollection<ITransformation> Transformations(ILogger logger, ConversionOptions conversionOptions);
    }

    public class BasicTransformationSet : ITransformationSet
    {
        private readonly ITransformation[] transformations;

        public BasicTransformationSet(params ITransformation[] transformations)
        {
            this.transformations = transformations;
        }

        public IReadOnlyCollection<ITransformation> Transformations(ILogger logger, ConversionOptions conversionOptions)
        {
            return transformations;
        }
    }

    /// <summary>
    /// The transformations of each set, set after set.
    /// </summary>
    public class ChainTransformationSet : ITransformationSet
    {
        private readonly ITransformationSet[] sets;

        public ChainTransformationSet(params ITransformationSet[] sets)
        {
            this.sets = sets;
        }

        public IReadOnlyCollection<ITransformation> Transformations(ILogger logger, ConversionOptions conversionOptions)
        {
            return sets.SelectMany(s => s.Transformations(logger, conversionOptions)).ToList();
        }
    }
}

namespace Project2015To2017.Migrate2019.Library
{
    using Project2015To2017.Transforms;

    /// <summary>
    /// The base legacy to SDK-style conversion: target frameworks, the properties and imports the SDK
    /// supplies, and the source items it globs.
    /// </summary>
    public class Vs16TransformationSet : ITransformationSet
    {
        public static readonly Vs16TransformationSet Instance = new Vs16TransformationSet();

        public IReadOnlyCollection<ITransformation> Transformations(ILogger logger, ConversionOptions conversionOptions)
        {
            return new ITransformation[] { new SdkBaseTransformation(conversionOptions) };
        }

        private class SdkBaseTransformation : ILegacyOnlyProjectTransformation
        {
            static readonly string[] propertiesToRemove = { "TargetFrameworkVersion", "ProjectGuid", "ProductVersion", "SchemaVersion" };
            static readonly string[] importsToRemove = { "Microsoft.Common.props", "Microsoft.CSharp.targets" };
            static readonly string[] globbedItems = { "Compile", "EmbeddedResource" };

            readonly ConversionOptions options;

            public SdkBaseTransformation(ConversionOptions options)
            {
                this.options = options;
            }

            public void Transform(Project project)
            {
                project.ProjectSdk = "Microsoft.NET.Sdk";
                if (options.TargetFrameworks != null && options.TargetFrameworks.Count > 0)
                    project.TargetFrameworks = options.TargetFrameworks;

                foreach (XElement property in project.PropertyGroups.SelectMany(g => g.Elements()).ToList())
                {
                    if (propertiesToRemove.Contains(property.Name.LocalName))
                        property.Remove();
                }
                XElement global = project.PropertyGroups[0];
                string frameworks = string.Join(";", project.TargetFrameworks);
                global.AddFirst(new XElement(project.XmlNamespace + (project.TargetFrameworks.Count > 1 ? "TargetFrameworks" : "TargetFramework"), frameworks));

                project.Imports = project.Imports.Where(i => !importsToRemove.Any(name => ((string)i.Attribute("Project") ?? "").EndsWith(name))).ToList();

                // Source files and resources inside the project folder are globbed by the SDK; linked or
                // outside files stay listed.
                foreach (XElement item in project.ItemGroups.SelectMany(g => g.Elements()).ToList())
                {
                    string include = (string)item.Attribute("Include") ?? "";
                    if (globbedItems.Contains(item.Name.LocalName) && !include.StartsWith("..") && item.Element(project.XmlNamespace + "Link") == null)
                        item.Remove();
                }
            }
        }
    }
}
