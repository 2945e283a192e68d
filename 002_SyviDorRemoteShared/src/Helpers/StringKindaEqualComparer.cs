/*
 * Equality comparer that ignores leading and trailing whitespace and letter case and treats null
 * as empty. Only direct Equals calls are supported, since GetHashCode throws.
 */
using System.Diagnostics.CodeAnalysis;

namespace SyviDor.Remote.Shared.Helpers
{
    public class StringKindaEqualComparer : EqualityComparer<string>
    {
        public static readonly StringKindaEqualComparer Instance = new();
        
        public override bool Equals(string? x, string? y)
        {
            if (ReferenceEquals(x, y))
                return true;
            
            x ??= string.Empty;
            y ??= string.Empty;

            var xStart = 0;
            for (; xStart < x.Length && char.IsWhiteSpace(x[xStart]); xStart++) ;

            var yStart = 0;
            for (; yStart < y.Length && char.IsWhiteSpace(y[yStart]); yStart++) ;

            var xEnd = x.Length - 1;
            // Stopping at xStart gives an all-whitespace string a length of zero, so "   " equals
            // "" and null.
            for (; xEnd >= xStart && char.IsWhiteSpace(x[xEnd]); xEnd--) ;
            
            var yEnd = y.Length - 1;
            for (; yEnd >= yStart && char.IsWhiteSpace(y[yEnd]); yEnd--) ;

            var xLength = xEnd - xStart + 1;
            var yLength = yEnd - yStart + 1;
            if (xLength != yLength)
                return false;
            
            for (var i = 0; i < xLength; i++)
            {
                // Characters are compared after ToUpperInvariant, so " Foo " matches "FOO".
                if (char.ToUpperInvariant(x[xStart + i]) != char.ToUpperInvariant(y[yStart + i]))
                    return false;
            }

            return true;
        }

        public override int GetHashCode([DisallowNull] string obj)
        {
            // Hash-based collections and LINQ operators that hash reach this exception when given
            // this comparer.
            throw new NotSupportedException();
        }
    }
}
