/*
 * Reduces collections of named, sized items to profiles and scores one set of profiles against
 * another. Each profile hashes item names into 256 buckets, sums sizes per bucket and stores them
 * scaled into ushorts. A fingerprint scores every own profile against every baseline profile,
 * keeps the best pairs with no profile used twice, pairs its leftovers with an empty profile at
 * -1, then reweights each score by profile size against the baseline total.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace FingerprintLib
{
    [Serializable]
    public class Fingerprint
    {
        private string name;

        List<Profile> profiles = new List<Profile>();

        public long TotalSize
        {
            get
            {
                // The double sum is cast to long, so any fractional part of the total is dropped.
                return (long)profiles.Sum(p => p.GetTotalSize());
            }
        }

        private static Profile nullProfile;
        private static Profile NullProfile
        {
            // Created on first use and shared by all fingerprints; with no items its buckets and
            // total size are zero.
            get
            {
                if (nullProfile == null)
                    nullProfile = new Profile("Null", new List<Tuple<string, double>> {});
                return nullProfile;
            }
        }

        public int NProfiles
        {
            get
            {
                if (profiles != null)
                    return profiles.Count();
                else
                    return 0;
            }
        }

        public override string ToString()
        {
            return string.Format("Fingerprint(size={0},projects={1})", TotalSize, NProfiles);
        }

        public void AddProfile(Profile profile)
        {
            profiles.Add(profile);
        }

        private IEnumerable<Tuple<Profile, Profile, double>> CompareAllProfiles(Fingerprint baseline)
        {
            // Lazy cross product: n own and m baseline profiles yield n times m triples.
            foreach (var profile in profiles)
            {
                foreach (var profile2 in baseline.profiles)
                {
                    ComparisonResults result = profile.CompareTo(profile2);
                    yield return new Tuple<Profile, Profile, double>(profile, profile2, result.similarity);
                }
            }

        }

        private Tuple<Profile, Profile, double> ApplyProfileSizeTolerance(Tuple<Profile, Profile, double> tuple, double totalBaselineSize)
        {
            // Pulls the score toward 1 for profiles small against the baseline total. For a total
            // of 343, log base 7 is 3 and 3^1.75 - 1 is about 5.84; a profile of size 343 gives
            // sigmoidBy about 0.99993, leaving the score nearly unchanged, while size 0 gives
            // sigmoidBy 0 and a score of 1. A total of 7 gives 1 - 1 = 0, so the floor 1.5
            // applies.
            double log_filter = Math.Max(1.5, Math.Pow(Math.Log(totalBaselineSize, 7), 1.75) - 1);
            var size_ratio = tuple.Item1.GetTotalSize() / totalBaselineSize;
            var sigmoidBy = 2.0 / (1.0 + Math.Pow(log_filter, (-log_filter * size_ratio))) - 1.0;
            // An unmatched profile enters at -1, so its result runs from 1 when tiny toward -1 as
            // its size reaches the baseline total.
            var result = 1.0 - (sigmoidBy * (1.0 - tuple.Item3));
            return new Tuple<Profile, Profile, double>(tuple.Item1, tuple.Item2, result);
        }
        public IEnumerable<Tuple<Profile, Profile, double>> CompareTo(Fingerprint baseline)
        {
            if (baseline == null)
                return null;

            var unmatchedProfiles = new List<Profile>(profiles);
            var unmatchedBaselineProfiles = new List<Profile>(baseline.profiles);

            // Highest scores first; orderby is stable, so ties keep cross-product order.
            var listResults =
                from result in CompareAllProfiles(baseline)
                orderby result.Item3 descending
                select result;

            var list = new List<Tuple<Profile, Profile, double>>();
            foreach (var result in listResults)
            {
                // Greedy matching keeps a pair only while both profiles are free; Contains and
                // Remove use Profile's default equality, so identical contents still count as
                // distinct profiles.
                if (unmatchedProfiles.Contains(result.Item1)
                    && unmatchedBaselineProfiles.Contains(result.Item2))
                {
                    unmatchedProfiles.Remove(result.Item1);
                    unmatchedBaselineProfiles.Remove(result.Item2);
                    list.Add(result);
                }
            }

            // Unmatched baseline profiles are dropped, so a non-null baseline yields exactly one
            // entry per own profile.
            foreach (var profile in unmatchedProfiles)
            {
                list.Add(new Tuple<Profile, Profile, double>(profile, NullProfile, -1.0));
            }

            return list.Select(x => ApplyProfileSizeTolerance(x, baseline.TotalSize));
        }

        public bool MatchesBaseline(Fingerprint baseline)
        {
            if (baseline == null)
                return false;

            var count = CompareTo(baseline).Count();
            var count2 = profiles.Count();

            return count == count2;
        }

        /// <summary>
        /// Returns null when the file cannot be read, since FileSerializer swallows the exception;
        /// DeserializeFromStream lets it propagate.
        /// </summary>
        public static Fingerprint DeserializeFromFile(string filename)
        {
            return FileSerializer.Deserialize<Fingerprint>(filename);
        }

        public static Fingerprint DeserializeFromStream(Stream stream)
        {
            var bf = new BinaryFormatter();
            return (Fingerprint) bf.Deserialize(stream);
        }

        public void SerializeToFile(string filename)
        {
            FileSerializer.Serialize(filename, this);
        }
    }

    /// <summary>
    /// deltas keeps every bucket difference, while sum and distance count only those above the
    /// threshold.
    /// </summary>
    public struct ComparisonResults
    {
        public double[] deltas;
        public double sum;
        public double distance;
        public double similarity;
    }

    [Serializable]
    public class Profile : ISerializable
    {
        /// <summary>
        /// 256 matches the values a byte hash can take; 65535 is the largest ushort, the value the
        /// biggest bucket is scaled to.
        /// </summary>
        const int profileWidth = 256;
        const int profileHeight = 65535;

        const int rotation = 3;

        long elements;
        double totalSize;
        string name = "";
        ushort[] compressedProfile = new ushort[profileWidth];
        double compressionRatio = 1;

        /// <summary>
        /// Used on load; keys must match those written by GetObjectData.
        /// </summary>
        public Profile(SerializationInfo info, StreamingContext context)
        {
            name = info.GetString("name");
            elements = info.GetInt64("elements");
            compressionRatio = info.GetDouble("compressionRatio");
            totalSize = info.GetDouble("totalSize");
            compressedProfile = (ushort[])info.GetValue("compressedProfile", typeof(ushort[]));
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("name", name);
            info.AddValue("elements", elements);
            info.AddValue("compressionRatio", compressionRatio);
            info.AddValue("totalSize", totalSize);
            info.AddValue("compressedProfile", compressedProfile);
        }

        static byte AggregateHash(byte accum, byte current)
        {
            // Rotates the accumulator right by 3 within 8 bits, the byte cast dropping bits
            // shifted past bit 7, then XORs in the next byte.
            return (byte)((byte)((accum >> rotation) | (accum << 5)) ^ current);
        }

        byte GetNameHash(string filename)
        {
            // Each char becomes its low byte XOR its high byte, folded left to right with the
            // first as seed: for "ab", 0x61 rotates to 0x2C, XOR 0x62 gives bucket 0x4E. An empty
            // name makes Aggregate throw.
            return filename.Select(c => (byte)(c ^ (c >> 8))).Aggregate((byte accum, byte current) => AggregateHash(accum, current));
        }

        private double[] GetLargeProfile(IEnumerable<Tuple<string, double>> tuples)
        {
            var array = new double[profileWidth];

            foreach (var tuple in tuples)
            {
                // Accumulates into fields, so it runs once per profile; repeated names add to the
                // same bucket.
                elements += 1;

                array[GetNameHash(tuple.Item1)] += tuple.Item2;
                totalSize += tuple.Item2;
            }

            return array;
        }

        public Profile(string name, IEnumerable<Tuple<string, double>> tuples)
        {
            this.name = name;
            var array = GetLargeProfile(tuples);

            // The largest bucket maps to 65535: a maximum of 131070 gives ratio 2, and a bucket of
            // 5 becomes 2.5, which Convert.ToUInt16 rounds to even, 2. With no positive bucket the
            // ushorts stay zero.
            compressionRatio = array.Max() / profileHeight;
            if (compressionRatio > 0)
            {
                for (var i = 0; i < profileWidth; i++)
                {
                    compressedProfile[i] = Convert.ToUInt16(array[i] / compressionRatio);
                }
            }
        }

        public double GetTotalSize()
        {
            return totalSize;
        }

        public string Name { get  { return name; } }
        public long FileCount { get { return elements; } }

        public double[] GetLargeMatrix()
        {
            return compressedProfile.Select(x => x * compressionRatio).ToArray();
        }

        public ComparisonResults CompareTo(Profile baseline)
        {
            ComparisonResults result;

            var compared = compressedProfile.Zip(
                                baseline.compressedProfile,
                                (x, y) => new Tuple<ushort, ushort>(x, y)).ToArray();

            // Differences are in original units, each side rescaled by its own ratio.
            var deltas = compared.Select(t2 => Math.Abs((t2.Item2 * baseline.compressionRatio) - (t2.Item1 * compressionRatio))).ToArray();
            // Ignores differences up to this profile's ratio / 1.8, about half a quantization
            // step.
            var deltas2 = deltas.Where(d => d > (compressionRatio / 1.8)).ToArray();

            result.deltas = deltas;
            result.sum = deltas2.Sum();
            result.distance = result.sum / baseline.totalSize;

            // Distance 0 gives similarity 1; distance 1 gives about 0.19, since 1.5^-5.5 is about
            // 0.1075 and 2 / 1.1075 - 1 is about 0.806; it falls toward 0 as distance grows.
            var sigmoidBy = 2.0 / (1.0 + Math.Pow(1.5, (-5.5 * result.distance))) - 1.0;
            result.similarity = 1.0 - sigmoidBy;

            return result;
        }
    }

}
