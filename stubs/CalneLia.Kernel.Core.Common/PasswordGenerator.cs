// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Security.Cryptography;
using System.Text;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>Random passwords: a length between min and max with at least the given numbers of lower, upper, digit and special characters.</summary>
    public class PasswordGenerator
    {
        private readonly int min, max, lower, upper, digits, specials;
        private readonly string exclude;

        public PasswordGenerator(int min, int max, int lower, int upper, int digits, int specials, string exclude)
        {
            this.min = min; this.max = max; this.lower = lower; this.upper = upper; this.digits = digits; this.specials = specials; this.exclude = exclude ?? "";
        }

        public string Generate()
        {
            using (var rng = RandomNumberGenerator.Create())
            {
                Func<int, int> next = n => { var b = new byte[4]; rng.GetBytes(b); return (int)(BitConverter.ToUInt32(b, 0) % (uint)n); };
                const string lowers = "abcdefghijkmnopqrstuvwxyz", uppers = "ABCDEFGHJKLMNPQRSTUVWXYZ", digitChars = "23456789", specialChars = "!@#$%*-_+=";
                var sb = new StringBuilder();
                Action<string, int> add = (set, count) =>
                {
                    for (int i = 0; i < count; i++)
                    {
                        char c;
                        do { c = set[next(set.Length)]; } while (exclude.IndexOf(c) >= 0);
                        sb.Insert(next(sb.Length + 1), c);
                    }
                };
                add(lowers, lower); add(uppers, upper); add(digitChars, digits); add(specialChars, specials);
                int length = min + next(max - min + 1);
                add(lowers + uppers + digitChars, Math.Max(0, length - sb.Length));
                return sb.ToString();
            }
        }
    }
}
