/*
 * Windows file-system checks: a 259-character length limit and a regex for drive or UNC paths.
 * Write access is probed by creating and deleting a GUID-named directory under the nearest
 * existing ancestor. Read access is judged from the directory's ACL for the current Windows
 * identity, where any matching read deny wins and otherwise at least one matching read allow is
 * needed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.RegularExpressions;

namespace Miberia.Common.Utils.FileSystemUtils
{
    [ExcludeFromCodeCoverage]
    public class WindowsFileSystem : FileSystem
    {
        /// <summary>
        /// Paths of up to 259 characters pass, and 260 or more exceed the limit.
        /// </summary>
        private static readonly int MaxPathLengthInChars = 259;
        /// <summary>
        /// Accepts "\\server\share" (server made of letters, digits or hyphens) or a drive such as
        /// "C:". Either may be followed by backslash segments that contain no \/:*?"&lt;&gt;| and
        /// do not start or end with a space, plus an optional trailing backslash. Example:
        /// "C:\Program Files\x" matches; "folder\x" does not.
        /// </summary>
        private readonly Regex validPathPattern = new Regex(@"^((\\\\[a-zA-Z0-9-]+\\[a-zA-Z0-9`~!@#$%^&(){}'._-]+([ ]+[a-zA-Z0-9`~!@#$%^&(){}'._-]+)*)|([a-zA-Z]:))(\\[^ \\/:*?""<>|]+([ ]+[^ \\/:*?""<>|]+)*)*\\?$");

        public WindowsFileSystem() { }

        public override bool CanWriteToPath(string path)
        {
            try
            {
                DirectoryInfo parent = new DirectoryInfo(path);

                // Example: for "D:\a\b" where only "D:\" exists, the probe directory is created in
                // "D:\".
                while (parent != null && !parent.Exists)
                {
                    parent = parent.Parent;
                }

                // When no ancestor exists, parent is null and Path.Combine throws
                // ArgumentNullException, which the general catch turns into false.
                string dummyDirectory = Path.Combine(parent?.FullName, Guid.NewGuid().ToString()) + ".tmp";
                Directory.CreateDirectory(dummyDirectory);
                Directory.Delete(dummyDirectory);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (PathTooLongException)
            {
                // The probe name added to a long but valid path can pass MAX_PATH; that says
                // nothing about the path itself.
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public override bool PathExceedsMaxLength(string path)
        {
            return path.Length > MaxPathLengthInChars;
        }

        public override bool CanReadPath(string path)
        {
            // A directory that does not exist is reported as readable.
            if (!Directory.Exists(path))
            {
                return true;
            }

            try
            {
                // Explicit and inherited rules are both included, keyed by SID so they compare
                // with WindowsIdentity.User and Groups.
                var accessRules = new DirectoryInfo(path).GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier));
                WindowsIdentity id = WindowsIdentity.GetCurrent();

                return this.HasReadPermission(id, accessRules);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        public override bool PathHasCorrectSyntax(string path)
        {
            return this.validPathPattern.IsMatch(path);
        }

        private List<FileSystemAccessRule> GetEffectiveRules(WindowsIdentity id, AuthorizationRuleCollection rules)
        {
            List<FileSystemAccessRule> effectiveRules = new List<FileSystemAccessRule>();

            foreach (FileSystemAccessRule rule in rules)
            {
                // A rule applies when it names the user's SID or any group SID in the current
                // token.
                if (rule.IdentityReference.Equals(id.User) || id.Groups.Contains(rule.IdentityReference))
                {
                    effectiveRules.Add(rule);
                }
            }

            return effectiveRules;
        }

        private bool HasReadPermission(WindowsIdentity id, AuthorizationRuleCollection rules)
        {
            List<FileSystemAccessRule> effectiveRules = this.GetEffectiveRules(id, rules);
            bool hasReadPermission = false;

            foreach (FileSystemAccessRule rule in effectiveRules)
            {
                // A deny rule wins wherever it sits in the list. With no matching rules, the
                // result is false.
                if (this.DeniesReadAccess(rule))
                {
                    return false;
                }

                hasReadPermission |= this.AllowsReadAccess(rule);
            }

            return hasReadPermission;
        }

        private bool DeniesReadAccess(FileSystemAccessRule rule)
        {
            return this.IsReadAccessRule(rule) && rule.AccessControlType == AccessControlType.Deny;
        }

        private bool AllowsReadAccess(FileSystemAccessRule rule)
        {
            return this.IsReadAccessRule(rule) && rule.AccessControlType == AccessControlType.Allow;
        }

        private bool IsReadAccessRule(FileSystemAccessRule rule)
        {
            // HasFlag needs every bit of a composite right such as Read or ReadAndExecute. A rule
            // granting only ReadData still matches through ListDirectory, which shares its bit.
            return rule.FileSystemRights.HasFlag(FileSystemRights.Read) ||
                   rule.FileSystemRights.HasFlag(FileSystemRights.ReadAttributes) ||
                   rule.FileSystemRights.HasFlag(FileSystemRights.ListDirectory) ||
                   rule.FileSystemRights.HasFlag(FileSystemRights.ReadAndExecute);
        }
    }
}
